/*
 * Builds new documents and their detail lines for purchase orders, returns to vendor, RMA
 * payments, inventory adjustments, stock maintenance, store transfers and invoicing. Methods that
 * create a document take a DocumentTypes value plus the creating user and date, and switch on that
 * value. Methods that create a detail instead read the owning document's DocumentTypeID, convert
 * it with DocumentTypeConverter.GetType and switch on the result, so the document must exist
 * before its details. Paired overloads differ in taking a copyFrom detail to seed the new one, and
 * types a switch does not list give null, so callers must check the result.
 */
using System;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.Processes.StockMaintenance;
using ValnoLia.Documents.Processes.StoreTransfer;
using ValnoLia.Documents.Processes.Invoicing;

namespace ValnoLia.Documents
{
    /// <summary>
    /// Every member is static, so the class holds no state of its own and calls can come in any
    /// order.
    /// </summary>
    public class DocumentFactory
    {
        /// <summary>
        /// Fields that are static readonly rather than const are not compile-time constants, so
        /// they cannot serve as case labels; the switches below compare DocumentTypes enum values
        /// instead.
        /// </summary>
        internal static readonly int PO_Ordering = 0;
        internal static readonly int PO_Approving = 1;
        internal static readonly int PO_Receiving = 2;
        internal static readonly int PO_Billing = 3;

        internal static readonly int RTV_Request = 8;
        internal static readonly int RTV_Approving = 9;
        internal static readonly int RTV_Shiping = 10;
        internal static readonly int RTV_VendorCredit = 11;
        internal static readonly int RTV_VendorInvoice = 12;
        internal static readonly int RTV_Receive = 13;

        internal static readonly int InvCount = 14;
        internal static readonly int InvReconciliation = 16;
        internal static readonly int InvAdjustmentAdd = 5;
        internal static readonly int InvAdjustmentSub = 6;

        internal static readonly int StockMaintenance = 17;

        internal static readonly int ST_Request = 20;
        internal static readonly int ST_Approval = 21;
        internal static readonly int ST_Shipping = 22;
        internal static readonly int ST_Receiving = 23;

        internal static readonly int InvoicingCustomerRequest = 24;
        internal static readonly int InvoicingCustomerInvoice = 25;

        internal static readonly int ReceiveItems = 35;

        /// <summary>
        /// Picks the detail class from the document's own type, not from any argument, so a null
        /// doc throws NullReferenceException before the switch is reached.
        /// </summary>
        public static CommodityWirelessDetail NewCommodityDetail(WirelessDocument doc)
        {
            DocumentTypes docType = DocumentTypeConverter.GetType(doc.DocumentTypeID);
            switch (docType)
            {
                case DocumentTypes.Ordering:
                    return OrderingDetail.NewOrderingDetail();
                case DocumentTypes.Approving:
                    return ApprovingDetail.NewApprovingDetail();
                case DocumentTypes.Receiving:
                    return ReceivingDetail.NewReceivingDetail();
                case DocumentTypes.Billing:
                    return BillingDetail.NewBillingDetail();
                // All four inventory types share one detail class and pass docType on, so the
                // detail is told which kind of adjustment it belongs to.
                case DocumentTypes.InvCount:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);
                case DocumentTypes.InvAdjustmentAdd:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);
                case DocumentTypes.InvAdjustmentSub:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);
                case DocumentTypes.InvReconciliation:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);

                default:
                    return null;
            }
        }

		/// <summary>
		/// Same choice of class as the overload above, but the purchase-order details are seeded
		/// from copyFrom.
		/// </summary>
		public static CommodityWirelessDetail NewCommodityDetail(WirelessDocument doc, CommodityWirelessDetail copyFrom)
        {
            DocumentTypes docType = DocumentTypeConverter.GetType(doc.DocumentTypeID);
            switch (docType)
            {
                case DocumentTypes.Ordering:
                    return OrderingDetail.NewOrderingDetail(copyFrom);
                case DocumentTypes.Approving:
                    return ApprovingDetail.NewApprovingDetail(copyFrom);
                case DocumentTypes.Receiving:
                    return ReceivingDetail.NewReceivingDetail(copyFrom);
                case DocumentTypes.Billing:
                    return BillingDetail.NewBillingDetail(copyFrom);
                // The inventory cases build their detail from docType alone, so copyFrom is not
                // passed to them.
                case DocumentTypes.InvCount:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);
                case DocumentTypes.InvAdjustmentAdd:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);
                case DocumentTypes.InvAdjustmentSub:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);
                case DocumentTypes.InvReconciliation:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Return-to-vendor counterpart of NewCommodityDetail: the document's type picks the
        /// detail, and any type outside the return process gives null.
        /// </summary>
        public static ReturnWirelessDetail NewReturnDetail(WirelessDocument doc)
        {
            DocumentTypes docType = DocumentTypeConverter.GetType(doc.DocumentTypeID);
            switch (docType)
            {
                case DocumentTypes.ReturnRequest:
                    return ReturnRequestDetail.NewRequestDetail();
                case DocumentTypes.ReturnApproval:
                    return ReturnApprovingDetail.NewApprovingDetail();
                case DocumentTypes.ReturnShipping:
                    return ReturnShippingDetail.NewShippingDetail();
                case DocumentTypes.ReturnReceive:
                    throw new NotImplementedException();

                default:
                    return null;
            }
        }


        /// <summary>
        /// Like the overload above, but each listed detail is seeded from copyFrom.
        /// </summary>
        public static ReturnWirelessDetail NewReturnDetail(WirelessDocument doc, ReturnWirelessDetail copyFrom)
        {
            DocumentTypes docType = DocumentTypeConverter.GetType(doc.DocumentTypeID);
            switch (docType)
            {
                case DocumentTypes.ReturnRequest:
                    return ReturnRequestDetail.NewRequestDetail(copyFrom);
                case DocumentTypes.ReturnApproval:
                    return ReturnApprovingDetail.NewApprovingDetail(copyFrom);
                case DocumentTypes.ReturnShipping:
                    return ReturnShippingDetail.NewShippingDetail(copyFrom);
                case DocumentTypes.ReturnReceive:
                    throw new NotImplementedException();

                default:
                    return null;
            }
        }

        /// <summary>
        /// Each purchase-order step has its own document class; a docType from another process
        /// falls to the default and gives null rather than an error.
        /// </summary>
        public static WirelessDocument NewPurchaseOrder(DocumentTypes docType, int createdUser, DateTime createdDate)
        {
            switch (docType)
            {
                case DocumentTypes.Ordering:
                    return PurchaseOrderOrdering.NewOrdering(createdUser, createdDate);
                case DocumentTypes.Approving:
                    return PurchaseOrderApproving.NewApproving(createdUser, createdDate);
                case DocumentTypes.Receiving:
                    return PurchaseOrderReceiving.NewReceiving(createdUser, createdDate);
                case DocumentTypes.Billing:
                    return PurchaseOrderBilling.NewBilling(createdUser, createdDate);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Creates a return-to-vendor document for the requested step.
        /// </summary>
        public static WirelessDocument NewReturnToVendor(DocumentTypes docType, int createdUser, DateTime createdDate)
        {
            switch (docType)
            {
                case DocumentTypes.ReturnRequest:
                    return ReturnRequest.NewRequest(createdUser, createdDate);
                case DocumentTypes.ReturnApproval:
                    return ReturnApproving.NewApproving(createdUser, createdDate);
                // The plain return shipping type and the three RMA shipping types all get the same
                // ReturnShipping document, and docType is not passed to it, so the variant chosen
                // here does not reach the new document.
                case DocumentTypes.ReturnShipping:
                case DocumentTypes.RMAShipping:
                case DocumentTypes.RMACreditShipping:
                case DocumentTypes.RMAReplacementShipping:
                    return ReturnShipping.NewShipping(createdUser, createdDate);

                case DocumentTypes.VendorCredit:
                    throw new NotImplementedException();
                case DocumentTypes.VendorInvoice:
                    throw new NotImplementedException();
                case DocumentTypes.ReturnReceive:
                    throw new NotImplementedException();

                default:
                    return null;
            }
        }
        /// <summary>
        /// With no switch, any docType is accepted here and handed on to the payment document.
        /// </summary>
        public static WirelessDocument NewRMAPayment(DocumentTypes docType, int createdUser, DateTime createdDate)
        {
            return RMAPaymentDocument.NewPaymentDocument(createdUser, createdDate, docType);
        }

        /// <summary>
        /// Unlike the detail methods, the type comes from the argument, so no document has to exist
        /// yet.
        /// </summary>
        public static WirelessDocument NewInventoryAdjustment(DocumentTypes docType, int createdUser, DateTime createdDate)
        {
            switch (docType)
            {
                case DocumentTypes.InvCount:
                    // These calls are written with Processes.InvAdjustment in front because the
                    // static int fields of the same names in this class would otherwise be found
                    // first, and their members would be looked up on int.
                    return Processes.InvAdjustment.InvCount.NewInventoryCount(createdUser, createdDate);
                case DocumentTypes.InvReconciliation:
                    return Processes.InvAdjustment.InvReconciliation.NewInvReconciliation(createdUser, createdDate);
                case DocumentTypes.InvAdjustmentAdd:
                    return Processes.InvAdjustment.InvAdjustmentAdd.NewInvAdjustmentAdd(createdUser, createdDate);
                case DocumentTypes.InvAdjustmentSub:
                    return Processes.InvAdjustment.InvAdjustmentSub.NewInvAdjustmentSub(createdUser, createdDate);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gives the same detail as the inventory cases of NewCommodityDetail, but typed as
        /// InvAdjustmentDetail, so callers need no cast; documents outside inventory adjustment
        /// give null.
        /// </summary>
        public static InvAdjustmentDetail NewInventoryAdjustmentDetail(WirelessDocument doc)
        {
            DocumentTypes docType = DocumentTypeConverter.GetType(doc.DocumentTypeID);
            switch (docType)
            {
                case DocumentTypes.InvCount:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);
                case DocumentTypes.InvReconciliation:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);
                case DocumentTypes.InvAdjustmentAdd:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);
                case DocumentTypes.InvAdjustmentSub:
                    return InvAdjustmentDetail.NewInvAdjustmentDetail(docType);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Stock maintenance has a single document type, so nothing is switched on.
        /// </summary>
        public static WirelessDocument NewStockMaintenance(int createdUser, DateTime createdDate)
        {
            return StockMaintenanceDocument.NewStockMaintenance(createdUser, createdDate);
        }

        /// <summary>
        /// New empty stock maintenance detail; it is not tied to a document here.
        /// </summary>
        public static StockMaintenanceDetail NewStockMaintenanceDetail()
        {
            return StockMaintenanceDetail.NewStockMaintenanceDetail();
        }


        /// <summary>
        /// Stock maintenance detail seeded from copyFrom.
        /// </summary>
        public static StockMaintenanceDetail NewStockMaintenanceDetail(StockMaintenanceDetail copyFrom)
        {
            return StockMaintenanceDetail.NewStockMaintenanceDetail(copyFrom);
        }


        /// <summary>
        /// The serial product is built around the given detail.
        /// </summary>
        internal static StockMaintenanceSerialProduct NewStockMaintenanceSerialProduct(StockMaintenanceDetail detail)
        {
            return new StockMaintenanceSerialProduct(detail);
        }


        /// <summary>
        /// Only constructs the serial around the detail; unlike NewSTSerial, this method adds it to
        /// no list.
        /// </summary>
        public static SerialProduct NewSerial(CommodityWirelessDetail detail)
        {
            return new SerialProduct(detail);
        }

        /// <summary>
        /// Serial for an inventory adjustment detail, built around that detail.
        /// </summary>
        public static InvSerialProduct NewInvSerial(InvAdjustmentDetail detail)
        {
            return new InvSerialProduct(detail);
        }

        /// <summary>
        /// Stock location built around the given inventory adjustment detail.
        /// </summary>
        internal static InvStockLocation NewInvStockLocation(InvAdjustmentDetail detail)
        {
            return new InvStockLocation(detail);
        }

        /// <summary>
        /// All four store transfer steps use the same detail class, so the switch only filters: the
        /// detail is created only when the document belongs to store transfers, and null is
        /// returned otherwise.
        /// </summary>
        public static STDetail NewSTDetail(WirelessDocument doc)
        {
            DocumentTypes docType = DocumentTypeConverter.GetType(doc.DocumentTypeID);
            switch (docType)
            {
                case DocumentTypes.ST_Request:
                    return STDetail.NewSTDetail();
                case DocumentTypes.ST_Approval:
                    return STDetail.NewSTDetail();
                case DocumentTypes.ST_Shipping:
                    return STDetail.NewSTDetail();
                case DocumentTypes.ST_Receiving:
                    return STDetail.NewSTDetail();

                default:
                    return null;
            }
        }

        /// <summary>
        /// Same filter as above, with the new detail seeded from copyFrom.
        /// </summary>
        public static STDetail NewSTDetail(WirelessDocument doc, STDetail copyFrom)
        {
            DocumentTypes docType = DocumentTypeConverter.GetType(doc.DocumentTypeID);
            switch (docType)
            {
                case DocumentTypes.ST_Request:
                    return STDetail.NewSTDetail(copyFrom);
                case DocumentTypes.ST_Approval:
                    return STDetail.NewSTDetail(copyFrom);
                case DocumentTypes.ST_Shipping:
                    return STDetail.NewSTDetail(copyFrom);
                case DocumentTypes.ST_Receiving:
                    return STDetail.NewSTDetail(copyFrom);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Each store transfer step gets its own document class; other types give null.
        /// </summary>
        public static WirelessDocument NewSTDocument(DocumentTypes docType, int createdUser, DateTime createdDate)
        {
            switch (docType)
            {
                case DocumentTypes.ST_Request:
                    return STRequest.NewRequest(createdUser, createdDate);
                case DocumentTypes.ST_Approval:
                    return STApproval.NewApproval(createdUser, createdDate);
                case DocumentTypes.ST_Shipping:
                    return STShipping.NewSTShipping(createdUser, createdDate);
                case DocumentTypes.ST_Receiving:
                    return STReceiving.NewSTReceiving(createdUser, createdDate);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The serial is appended to detail.SerialList before being returned, so the caller
        /// receives one already attached to the detail.
        /// </summary>
        public static SerialProduct NewSTSerial(STDetail detail)
        {
            SerialProduct serial = new SerialProduct(detail);
            detail.SerialList.Add(serial);
            return serial;
        }

        /// <summary>
        /// Both invoicing types share one detail class; the switch only rejects documents from
        /// other processes with null.
        /// </summary>
        public static InvoicingDetail NewInvoicingDetail(WirelessDocument doc)
        {
            DocumentTypes docType = DocumentTypeConverter.GetType(doc.DocumentTypeID);
            switch (docType)
            {
                case DocumentTypes.InvoicingCustomerRequest:
                    return InvoicingDetail.NewInvoicingDetail();
                case DocumentTypes.InvoicingCustomerInvoice:
                    return InvoicingDetail.NewInvoicingDetail();

                default:
                    return null;
            }
        }

        /// <summary>
        /// Invoicing detail seeded from copyFrom, with the same filter on the document's type.
        /// </summary>
        public static InvoicingDetail NewInvoicingDetail(WirelessDocument doc, InvoicingDetail copyFrom)
        {
            DocumentTypes docType = DocumentTypeConverter.GetType(doc.DocumentTypeID);
            switch (docType)
            {
                case DocumentTypes.InvoicingCustomerRequest:
                    return InvoicingDetail.NewInvoicingDetail(copyFrom);
                case DocumentTypes.InvoicingCustomerInvoice:
                    return InvoicingDetail.NewInvoicingDetail(copyFrom);

                default:
                    return null;
            }
        }

        /// <summary>
        /// doc starts as null and the switch has no default, so any other type falls through and
        /// null is returned.
        /// </summary>
        public static WirelessDocument NewInvoicingDocument(DocumentTypes docType, int createdUser, DateTime createdDate)
        {
            WirelessDocument doc = null;
            switch (docType)
            {
				case DocumentTypes.InvoicingCustomerRequest:
					// Fully qualified because the class's static field InvoicingCustomerRequest
					// would otherwise be found first.
					doc = Processes.Invoicing.InvoicingCustomerRequest.NewInvoicingCustomerRequest(createdUser, createdDate);
					break;

				case DocumentTypes.InvoicingCustomerInvoice:
                    doc = Processes.Invoicing.InvoicingCustomerInvoice.NewInvoicingCustomerInvoice(createdUser, createdDate);
                    break;
            }

            // Tax calculation options are loaded right after construction, so an InvoicingDocument
            // returned from here already has them; the null check skips this step for unlisted
            // types.
            if (doc != null && doc is InvoicingDocument)
                (doc as InvoicingDocument).LoadTaxCalculationOptions();

            return doc;
        }
    }
}

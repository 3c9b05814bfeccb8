namespace ValnoLia.Documents.Processes
{
    /// <summary>
    /// Enumerator indicated document type.
    /// </summary>
    public enum DocumentTypes
    {
        /// <summary>
        /// The values are not in declaration order, and 7, 15 and 19 are unused. Numbers are
        /// matched by value, so existing ones must not be reassigned.
        /// </summary>
        Unknown = -1, 
        Ordering = 0,
        Approving = 1,
        Receiving = 2,
        Billing = 3,
        ReturnRequest = 8,
        ReturnApproval = 9,
        ReturnShipping = 10,
        VendorCredit = 11,
        VendorInvoice = 12,
        ReturnReceive = 13,
        InvCount = 14,
        InvReconciliation = 16,
        /// <summary>
        /// The adjustment types take 5 and 6, and SaleReturn takes 4, between the ordering and
        /// return groups.
        /// </summary>
        InvAdjustmentAdd = 5,
        InvAdjustmentSub = 6,
        StockMaintenance = 17,
        SaleShippment = 18,
        SaleReturn = 4,
        ST_Request = 20,
        ST_Approval = 21,
        ST_Shipping = 22,
        ST_Receiving = 23,
        InvoicingCustomerRequest = 24,
        InvoicingCustomerInvoice = 25,
        RMAReconciliation = 26,
        RMACredit = 27,
        RMAExchange = 28,
        RMAPayment = 29,
        RMARepair = 30,
        DownloadCommissions = 31,
        ImportReconcilePost = 32,
        ResearchExportAppeals = 33,
        IdooPlaceOrder = 34,
        ReceiveItems = 35,
        IdooReceiveItems = 36,
        IdooVerifyOrder = 37,
        AlfacommPlaceOrder = 38,
        TechMobilePlaceOrder = 39,
        /// <summary>
        /// The RMA shipping variants take the unused 7, 15 and 19; the factory builds each as a
        /// return shipping.
        /// </summary>
        RMAShipping = 7,
        RMACreditShipping = 15,
        RMAReplacementShipping = 19,
        /// <summary>
        /// Other names of the types above, as the serial scanner's drivers use them.
        /// </summary>
        ReturnApproving = ReturnApproval,
        StoreTransferShipping = ST_Shipping,
        StoreTransferReceiving = ST_Receiving,
        InventoryAdjustment = InvAdjustmentSub,
        Inventory_Adjustment = InvCount,
        /// <summary>
        /// The names the work center's diagrams give their buttons (inventory adjustment and
        /// order diagrams).
        /// </summary>
        CountSlip = InvCount,
        InventoryReconciliation = InvReconciliation,
        ManualAdjustmentWin = InvAdjustmentAdd,
        ManualAdjustmentMinus = InvAdjustmentSub,
        AdapPo = IdooPlaceOrder,
        IDOOReceiving = IdooReceiveItems,
        ALPAPo = AlfacommPlaceOrder,
        /// <summary>
        /// A sale at the register ships the goods out (SaleShippment); a customer return is
        /// SaleReturn. A trade-in takes the next free number.
        /// </summary>
        Sales = SaleShippment,
        Sales_Return = SaleReturn,
        TradeIn = 40,
        /// <summary>
        /// Other names of the purchase order, store transfer and return steps, as the document
        /// grids and viewers use them.
        /// </summary>
        PurchaseOrderOrdering = Ordering,
        PurchaseOrderApproving = Approving,
        PurchaseOrderReceiving = Receiving,
        PurchaseOrderInventoryBilling = Billing,
        STRequest = ST_Request,
        STApproval = ST_Approval,
        STShipping = ST_Shipping,
        STReceiving = ST_Receiving,
        StoreTransferInvReceiving = ST_Receiving,
        RTVShipping = ReturnShipping,
        /// <summary>
        /// Document types the document factory creates and signs (purchase, return, repair,
        /// transfer and adjustment kinds). The purchase order is the ordering step (the report
        /// names it beside PurchaseApproval, the order viewer takes it as a PurchaseOrderOrdering);
        /// no caller fixes the others' numbers, they take the next free ones after TradeIn.
        /// </summary>
        PurchaseOrder = Ordering,
        POCostAdjustment = 42,
        QuoteFromVendor = 43,
        VendorQuote = 44,
        RequestForQuote = 45,
        ReturnToVendor = 46,
        ReturnLinkToVendor = 47,
        Scrap = 48,
        RMA = 49,
        ItemsOutForRepair = 50,
        ItemsUnderRepair = 51,
        ItemsRepaired = 52,
        ItemsReplaced = 53,
        RequestTransferOut = 54,
        TransferOut = 55,
        TransferIn = 56,
        RequestTransferIn = 57,
        AdjustmentOut = 58,
        AdjustmentIn = 59,
        VendorMemo = 60,
        Order = 61,
        Quotation = 62,
        Credit = 63,
        /// <summary>
        /// Names of the document finder's filters: PO, whose rows get the barcode tool, is the
        /// purchase order's receiving (the only purchase document the barcode form prints, its
        /// DocTypes.PurchaseOrder); the store transfer's approval ships the goods
        /// (SOShippingSTApproving); the purchase order header and the sales order take the next
        /// free numbers.
        /// </summary>
        PO = Receiving,
        SOShippingSTApproving = ST_Approval,
        POHeader = 64,
        SO = 65,
        /// <summary>
        /// Names of the inventory browser's document checks: the purchase order and the transfers
        /// in and out, the RTV RMA, the vendor's refund (its credit, received) and the vendor's
        /// replacement (shipped).
        /// </summary>
        dtPurchaseOrder = PurchaseOrder,
        dtTransferIn = TransferIn,
        dtTransferOut = TransferOut,
        dtRtvRma = RMA,
        dtVendorRefund = VendorCredit,
        dtVendorReplace = RMAReplacementShipping,
        /// <summary>
        /// Return kinds that, like the RMA, take only vendors accepting returns (vendor chooser);
        /// no caller fixes their numbers, so they take the next free ones.
        /// </summary>
        ReceiveBackPurchase = 66,
        ReceiveBackSales = 67,
        ReplanishmentRequest = 68,
        /// <summary>
        /// Names the document report, the viewers and the finder's return filter give the steps
        /// above: the purchase order's steps, the customer return, the adjustments, the return to
        /// vendor's steps (its RMA reconciliation and the four reconciliation results: credit,
        /// exchange, payment, repair), the count and the store transfer's steps.
        /// </summary>
        PurchaseApproval = Approving,
        PurchaseReceiving = Receiving,
        PurchaseBilling = Billing,
        BillOfLanding = Billing,
        Quote = QuoteFromVendor,
        CustomerReturn = SaleReturn,
        InventoryAdjustmentAdd = InvAdjustmentAdd,
        InventoryAdjustmentRemove = InvAdjustmentSub,
        RTV = ReturnToVendor,
        ReturnToVendorRequest = ReturnRequest,
        ReturnToVendorApproval = ReturnApproval,
        ReturnToVendorShipping = ReturnShipping,
        ReturnToVendorRMAShipping = RMAShipping,
        ReturnToVendorRMAReceiving = ReturnReceive,
        RSRReceiving = ReturnReceive,
        ReturnToVendorShippingReconcil = RMAReconciliation,
        ReturnCredit = RMACredit,
        ReturnExchange = RMAExchange,
        ReturnPayment = RMAPayment,
        ReturnRepairment = RMARepair,
        InventoryCount = InvCount,
        SaleShipping = SaleShippment,
        StoreTransferRequest = ST_Request,
        StoreTransferApproval = ST_Approval,
        StoreTransferShipment = ST_Shipping,
        /// <summary>
        /// Kinds no caller fixes a number for: the service return's steps (printed with the RTV
        /// reconciliation layout), the RTV picking and receiving slips, the RTV viewer's shipping
        /// kinds and the material adjustment. They take the next free numbers after the work
        /// center's own ids (EnumDocuments, up to 83).
        /// </summary>
        ServiceReturnRequest = 84,
        ServiceReturnApproval = 85,
        ServiceReturnShipping = 86,
        ServiceReturnReceiving = 87,
        RTVPickingSlip = 88,
        ReturnToVendorRecievingSlip = 89,
        Standart = 90,
        Express = 91,
        ExpressShipping = 92,
        MaterialAdjustment = 93,
        /// <summary>
        /// The invoicing viewer's invoice of sale orders (its Select Parents tool picks the open
        /// sale orders, the invoice's parent type): the customer invoice.
        /// </summary>
        FranchiseeInvoice = InvoicingCustomerInvoice,
        /// <summary>
        /// The draft chooser's types: the transfer receipt is the store transfer's receiving step;
        /// the draft kinds (a receipt draft, a transfer draft and the drafts of a transfer's
        /// dispatch and receipt) take the next free numbers after the document finder's kit and
        /// stock types (DictionarySource.DocumentTypes, up to 102).
        /// </summary>
        TransferReceipt = ST_Receiving,
        ReceiptDraft = 103,
        TransferDraft = 104,
        TransferDispatchDraft = 105,
        TransferReceiptDraft = 106,
        /// <summary>
        /// The invoicing grid's kinds: a transfer document (it needs a receiver before lines are
        /// added) and a return (its quantities are checked against the stock left). No caller
        /// fixes their numbers; they take the next free ones after the work center's express
        /// receiving (EnumDocTypeID.poXpress, 107).
        /// </summary>
        TransferDocument = 108,
        Return = 109
    }
}

namespace ValnoLia.Documents
{
    /// <summary>
    /// Status for documents
    /// </summary>
    public enum DocumentStatus
    {
        /// <summary>
        /// Unknown is 0, so an int status left unset reads as Unknown.
        /// </summary>
        Unknown = 0,
        Draft = 1,
        Open = 2,
        PartialClosed = 3,
        Closed = 4,
        Voided = 5,
        /// <summary>
        /// A document not yet posted, being edited: a new one is Open (SystemCommonHeader), and
        /// the purchase order grid tests OnHold where the store transfer grid tests Open.
        /// </summary>
        OnHold = Open,
        /// <summary>Other name of Voided.</summary>
        Void = Voided,
        /// <summary>
        /// The purchase order's statuses: Preview has the number WirelessDocumentStatus gives it,
        /// a partly received order is partially closed; Approved and ConfirmedQtyAndWeight (the
        /// vendor confirmed quantities and weights) take the next numbers after
        /// WirelessDocumentStatus's.
        /// </summary>
        Preview = 7,
        PartlyReceived = PartialClosed,
        Approved = 11,
        ConfirmedQtyAndWeight = 12
    }
}

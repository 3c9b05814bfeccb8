namespace ValnoLia.Documents.Contract.DocumentType.V3
{
    /// <summary>
    /// Work center document type ids of the purchase order's receiving: the receiving purchase
    /// order is the order's receiving step (ValnoLia.Documents.Processes.DocumentTypes.Receiving,
    /// one of the two types the web PO flow takes over); the express receiving (poXpress), which
    /// the work center retargets to it, is fixed by no caller, so it takes the next free number
    /// after the draft types (DocumentTypes, up to 106).
    /// </summary>
    public enum EnumDocTypeID
    {
        ReceivingPurchaseOrder = ValnoLia.Documents.Processes.DocumentTypes.Receiving,
        poXpress = 107
    }
}

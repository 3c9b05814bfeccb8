namespace wscommon
{
    /// <summary>
    /// The inventory document types whose ownership decides who may edit them; the values are the
    /// document type ids of ValnoLia.Documents.Processes.DocumentTypes.
    /// </summary>
    public enum InvDocType
    {
        /// <summary>Stock added by an inventory adjustment (DocumentTypes.InvAdjustmentAdd).</summary>
        InventoryIn = 5,

        /// <summary>Stock taken out by an inventory adjustment (DocumentTypes.InvAdjustmentSub).</summary>
        InventoryOut = 6,

        /// <summary>Stock shipped back to the vendor under an RMA (DocumentTypes.ReturnShipping).</summary>
        RTVRMA = 10,

        /// <summary>Stock the vendor sends in exchange for an RMA (DocumentTypes.RMAExchange).</summary>
        VendorReplace = 28
    }
}

using ValnoLia.Documents.Processes;

namespace ValnoLia.Documents.Common
{
    /// <summary>
    /// Document type IDs by what the document does with the stock, as the product lookup compares
    /// them with a document's DocumentTypeID; the values are those of DocumentTypes.
    /// </summary>
    public enum DocumentTypeID
    {
        ReceiveInventory = DocumentTypes.Receiving,
        InventoryAdjustment = DocumentTypes.InvAdjustmentAdd,
        ReconcileInventorySubtract = DocumentTypes.InvAdjustmentSub,
        InventoryCount = DocumentTypes.InvCount
    }
}

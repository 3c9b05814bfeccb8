using ValnoLia.Documents.Processes;

namespace ValnoLia.Documents.UI.Components.Document
{
    /// <summary>
    /// Work center document type ids that open a screen, a web page or an external service
    /// instead of a document.
    /// </summary>
    public enum EnumDocuments
    {
        ReturnToVendorX = (int)DocumentTypes.RMAReconciliation,
        Idoo_ReceivingPurchaseOrder = (int)DocumentTypes.IdooReceiveItems,
        ComissionsPortal = 77,
        ComissionsTemplate = 78,
        MerchantCompensation = 79,
        Inventory_ImportFile = 80,
        Inventory_Update_Prices = 81,
        Inventory_Update_SalesBy = 82,
        Inventory_Update_Activation_Status = 83
    }
}

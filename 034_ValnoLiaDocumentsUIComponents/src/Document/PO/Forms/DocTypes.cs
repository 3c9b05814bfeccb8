using ValnoLia.Documents.Processes;

namespace ValnoLia.Documents.UI.Components.Document.PO.Forms
{
    /// <summary>
    /// Type ids of the documents whose products the barcode form prints labels for.
    /// </summary>
    public static class DocTypes
    {
        /// <summary>
        /// A purchase order's receiving.
        /// </summary>
        public const int PurchaseOrder = (int)DocumentTypes.Receiving;

        /// <summary>
        /// A store transfer's shipping.
        /// </summary>
        public const int STShipping = (int)DocumentTypes.ST_Shipping;
    }
}

using ValnoLia.Documents.Processes;

namespace ValnoLia.Documents.Client.Extentions.Forms
{
    /// <summary>
    /// Features of the client whose permission signature a form looks up by document type
    /// (DocumentFactory.Signature): the store transfer is its transfer out, whose signature holds
    /// the stores a transfer may be made from.
    /// </summary>
    public static class ApplicationFeature
    {
        public const int StoreTransfer = (int)DocumentTypes.TransferOut;
    }
}

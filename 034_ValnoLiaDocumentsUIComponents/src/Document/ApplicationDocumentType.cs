namespace ValnoLia.Documents
{
    /// <summary>
    /// Type ids of the return-to-vendor RMA documents (shipping to and receiving from the
    /// vendor, and their picking and receiving slips).
    /// </summary>
    public enum ApplicationDocumentType
    {
        ReturnToVendorRMAShipping = 73,
        ReturnToVendorRMAReceiving = 74,
        ReturnToVendorPickingSlip = 75,
        ReturnToVendorRecievingSlip = 76
    }
}

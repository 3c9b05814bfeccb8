namespace ValnoLia.Documents.SerialInventoryScanner
{
    /// <summary>
    /// What the server answers for a serial asked for a document (ProductManager.IsSerialAllowedInt):
    /// Disallow and Allow follow the bool answer of IsSerialAllowed (0, 1).
    /// </summary>
    public enum IsSerialAllowedEnum
    {
        /// <summary>The check could not tell; the caller asks again or lets the user decide.</summary>
        Unknown = -1,
        Disallow = 0,
        Allow = 1,
        /// <summary>The serial may be taken, but it differs from what the parent document holds.</summary>
        AllowDescrepancy = 2
    }

    /// <summary>
    /// How a receiving treats a serial that its parent document (order, transfer) does not hold, as the
    /// configuration settings "Allow", "Warn and allow" and the default (refuse) say.
    /// </summary>
    public enum DescrMode
    {
        Disallow = 0,
        Deny = Disallow,
        AllowWarning = 1,
        Allow = 2
    }
}

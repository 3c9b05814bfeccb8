namespace ValnoLia.Client.IngenicoApi.Socket
{
    /// <summary>
    /// Pin pad ids of the terminals reached through the Ingenico payment application (IngenicoPa).
    /// </summary>
    public static class IngePaTerminals
    {
        /// <summary>
        /// The UIA (eSuite) terminal. No caller gives the id, so it takes the next free one after
        /// the pin pad ids of PinpadType and EPinPadModelID.
        /// </summary>
        public const int UIA_device_id = 6;
    }
}

namespace ValnoLia.Client.IngenicoECR
{
    /// <summary>
    /// Communication port type
    /// </summary>
    public enum CommunicationPortType
    {
        /// <summary>
        /// Values start at 1, so a default (zero) value matches neither port type.
        /// </summary>
        COMPort = 1,
        HID = 2,
        /// <summary>
        /// No port chosen yet: the zero value, which a device class replaces with its own type.
        /// </summary>
        Undefined = 0,
    }

    /// <summary>
    /// Data received event handler
    /// </summary>
    /// <param name="data">Received data</param>
    internal delegate void DataReceived(byte[] data);
}

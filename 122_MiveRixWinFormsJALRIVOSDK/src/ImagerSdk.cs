namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// State shared by the SDK's configuration classes: the configuration items read from the
    /// device only while at least one connection to the imager is open.
    /// </summary>
    public class ImagerSdk
    {
        /// <summary>
        /// The number of connections to the imager now open; raised on connect and lowered on
        /// disconnect, 0 while no imager is connected.
        /// </summary>
        internal static int nConnectCount = 0;
    }
}

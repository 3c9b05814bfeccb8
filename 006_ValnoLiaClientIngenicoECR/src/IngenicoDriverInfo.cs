namespace ValnoLia.Client.IngenicoECR
{
    /// <summary>
    /// One entry of the Ingenico PIN pad driver list (IngenicoDrivers.xml): the device it serves,
    /// the driver's product name and version as Windows lists them once installed, and its setup.
    /// </summary>
    public class IngenicoDriverInfo
    {
        /// <summary>
        /// The PIN pad device name, as the configuration's PIN pad list shows it.
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// The driver's product name (DisplayName of its Windows uninstall entry).
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The driver's version (DisplayVersion of its Windows uninstall entry).
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Path of the driver's setup program; relative paths are taken from the client's folder.
        /// </summary>
        public string SetupPath { get; set; }

        /// <summary>
        /// Command line of the setup program; {0} is replaced by Port.
        /// </summary>
        public string SetupArguments { get; set; }

        /// <summary>
        /// Number of the COM port the driver is installed on ("3" for COM3).
        /// </summary>
        public string Port { get; set; }
    }
}

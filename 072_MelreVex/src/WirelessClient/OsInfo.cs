using System;

namespace WirelessClient
{
    /// <summary>
    /// The operating system the client runs on, as ApplicationClient reads it at start.
    /// </summary>
    public class OsInfo
    {
        public Version Version { get; set; }

        public string Caption { get; set; }

        public string OsArchitecture { get; set; }
    }
}

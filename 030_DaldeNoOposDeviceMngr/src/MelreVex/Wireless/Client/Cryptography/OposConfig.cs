using System;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;

namespace MelreVex.Wireless.Client.Cryptography
{
    /// <summary>
    /// The data the OPOS devices keep between runs (the RSA key the Ingenico reader accepted),
    /// stored in OposData.xml beside the terminal configuration file.
    /// </summary>
    [Serializable]
    public class OposData
    {
        /// <summary>
        /// The name of the RSA key last injected into the reader successfully; empty when none is
        /// known yet.
        /// </summary>
        public string Key = string.Empty;
    }

    /// <summary>
    /// OPOS settings of this terminal: whether the device manager window is offered, and the
    /// saved OposData.
    /// </summary>
    public static class OposConfig
    {
        private const string FileName = "OposData.xml";

        private static readonly object so_lock = new object();

        private static OposData oposData;

        /// <summary>
        /// True when the appSettings key "Opos.ShowDeviceManager" is "true"; without the key the
        /// device manager window is not shown.
        /// </summary>
        public static bool ShowDeviceManager
        {
            get
            {
                bool result;
                return bool.TryParse(ConfigurationManager.AppSettings["Opos.ShowDeviceManager"], out result) && result;
            }
        }

        /// <summary>
        /// The saved data, read from the file on first use; a missing or unreadable file gives
        /// empty data.
        /// </summary>
        public static OposData OposData
        {
            get
            {
                lock (so_lock)
                {
                    if (oposData == null)
                        oposData = Load();
                    return oposData;
                }
            }
        }

        /// <summary>
        /// Writes OposData back to its file.
        /// </summary>
        public static void SaveOposData()
        {
            lock (so_lock)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(OposData));
                using (StreamWriter writer = new StreamWriter(FilePath))
                {
                    serializer.Serialize(writer, OposData);
                }
            }
        }

        private static string FilePath
        {
            get
            {
                string folder = Path.GetDirectoryName(MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.LocalFilePath);
                if (string.IsNullOrEmpty(folder))
                    folder = AppDomain.CurrentDomain.BaseDirectory;
                return Path.Combine(folder, FileName);
            }
        }

        private static OposData Load()
        {
            try
            {
                if (File.Exists(FilePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(OposData));
                    using (StreamReader reader = new StreamReader(FilePath))
                    {
                        return (OposData)serializer.Deserialize(reader) ?? new OposData();
                    }
                }
            }
            catch (Exception)
            {
                // An unreadable file is treated as no saved data; the reader searches the keys again.
            }
            return new OposData();
        }
    }
}

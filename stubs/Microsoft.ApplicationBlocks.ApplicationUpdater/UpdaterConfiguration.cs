// Stand-in for the Microsoft Updater Application Block (not the original library): the updater's
// configuration, read from its file Updater.cfg.
using System;
using System.IO;
using System.Xml;

namespace Microsoft.ApplicationBlocks.ApplicationUpdater
{
    /// <summary>
    /// The updater's configuration file "Updater.cfg" in the current directory, an XML document whose
    /// root holds the version of the application that the updater installed, as a "version" attribute
    /// or a "Version" element: &lt;UpdaterConfiguration&gt;&lt;Version&gt;1.2.3.4&lt;/Version&gt;&lt;/UpdaterConfiguration&gt;.
    /// </summary>
    public class UpdaterConfiguration
    {
        private const string FileName = "Updater.cfg";

        private static readonly object SyncRoot = new object();
        private static UpdaterConfiguration _instance;

        private UpdaterConfiguration(string version)
        {
            Version = version;
        }

        /// <summary>
        /// The configuration, read from the file on first use; throws when the file is missing or
        /// not XML.
        /// </summary>
        public static UpdaterConfiguration Instance
        {
            get
            {
                lock (SyncRoot)
                {
                    if (_instance == null)
                        _instance = Load(FileName);
                    return _instance;
                }
            }
        }

        /// <summary>
        /// The version of the application ("1.2.3.4"), or null when the file names none.
        /// </summary>
        public string Version { get; }

        private static UpdaterConfiguration Load(string path)
        {
            var document = new XmlDocument();
            document.Load(Path.GetFullPath(path));

            XmlElement root = document.DocumentElement;
            string version = null;
            foreach (XmlAttribute attribute in root.Attributes)
            {
                if (string.Equals(attribute.LocalName, "version", StringComparison.OrdinalIgnoreCase))
                    version = attribute.Value;
            }
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node is XmlElement && string.Equals(node.LocalName, "version", StringComparison.OrdinalIgnoreCase))
                    version = node.InnerText.Trim();
            }
            return new UpdaterConfiguration(version);
        }
    }
}

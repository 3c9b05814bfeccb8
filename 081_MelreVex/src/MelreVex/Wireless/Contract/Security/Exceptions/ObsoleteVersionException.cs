/*
 * Security exception telling the client its version is incompatible. It carries a new version, a
 * download URL, whether upgrade is allowed and an alert text, and all four survive serialization
 * through a matched constructor and GetObjectData pair.
 */
using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Contract.Security.Exceptions
{
    [Serializable]
    public class ObsoleteVersionException : SecurityException, ISerializable
    {
        /// <summary>
        /// Leaves UpgradeAllowed at its field default of true and UpgradeAlertText null.
        /// </summary>
        public ObsoleteVersionException(string newVersion, string downloadURL) : base("You do not have compatible version of your system.")
        {
            _newVersion = newVersion;
            _downloadURL = downloadURL;
        }

        public ObsoleteVersionException(string newVersion, string downloadURL, bool upgradeAllowed, string upgradeAlertText) : base("You do not have compatible version of your system.")
        {
            _newVersion = newVersion;
            _downloadURL = downloadURL;
            _upgradeAllowed = upgradeAllowed;
            _upgradeAlertText = upgradeAlertText;
        }

        public string NewVersion { get { return _newVersion; } }
        public string DownloadURL { get { return _downloadURL; } }
        public bool UpgradeAllowed => _upgradeAllowed;
        public string UpgradeAlertText => _upgradeAlertText;

        /// <summary>
        /// Reads the same four keys that GetObjectData writes, so renaming a key on only one side
        /// breaks deserialization.
        /// </summary>
        public ObsoleteVersionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            _newVersion = info.GetString("_newVersion");
            _downloadURL = info.GetString("_downloadURL");
            _upgradeAllowed = info.GetBoolean("_upgradeAllowed");
            _upgradeAlertText = info.GetString("_upgradeAlertText");
        }

        /// <summary>
        /// Hides the base method instead of overriding it, but because the class lists
        /// ISerializable again, interface calls map here, and the extra fields are written before
        /// the base data.
        /// </summary>
        public new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_newVersion", _newVersion);
            info.AddValue("_downloadURL", _downloadURL);
            info.AddValue("_upgradeAllowed", _upgradeAllowed);
            info.AddValue("_upgradeAlertText", _upgradeAlertText);

            base.GetObjectData(info, context);
        }
        private string _newVersion;
        private string _downloadURL;
        private string _upgradeAlertText;
        private bool _upgradeAllowed = true;
    }
}

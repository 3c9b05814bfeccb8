/*
 * Describes a client version the server requires: its name, download location, whether the upgrade
 * is allowed and an alert text. A shared Null instance stands in for "no upgrade needed". Its
 * subclass treats every instance of the null type as equal, so a stored value can be compared with
 * Null to tell whether real version data is present.
 */
namespace MelreVex.Wireless.Security.Client
{
	public class WirelessStandardVersionData
	{
		private string _downloadURL;
		private string _versionName;
		private string _upgradeAlertText;
		/// <summary>
		/// Defaults to true for every constructor that does not set it.
		/// </summary>
		private bool _upgradeAllowed = true;

		protected WirelessStandardVersionData()
		{
			_downloadURL = string.Empty;
			_versionName = string.Empty;
			_upgradeAlertText = string.Empty;
		}

		public WirelessStandardVersionData(string version, string downloadURL)
		{
			// This constructor leaves the alert text null, whereas the protected constructor sets
			// it to an empty string.
			_downloadURL = downloadURL;
			_versionName = version;
		}

		public WirelessStandardVersionData(string version, string downloadURL, bool upgradeAllowed, string upgradeAlertText)
		{
			_downloadURL = downloadURL;
			_versionName = version;
			_upgradeAllowed = upgradeAllowed;
			_upgradeAlertText = upgradeAlertText;
		}

		public string DownloadURL
		{
			get { return _downloadURL; }
		}

		public string Version
		{
			get { return _versionName; }
		}

		public bool UpgradeAllowed
		{
			get { return _upgradeAllowed; }
		}

		public string UpgradeAlertText
		{
			get { return _upgradeAlertText; }
		}
		private static WirelessStandardVersionData CreateNull()
		{
			return new NullWirelessStandardVersionData();
		}

		public static WirelessStandardVersionData Null = CreateNull();	
	}
	
	public class NullWirelessStandardVersionData: WirelessStandardVersionData
	{
		internal NullWirelessStandardVersionData()
		{		
		}
		/// <summary>
		/// Equality depends only on type, so any null-type instance equals Null. A real version
		/// object is never equal to it.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is NullWirelessStandardVersionData);
		}
		public override int GetHashCode()
		{
			return typeof(NullWirelessStandardVersionData).GetHashCode();
		}
	}
}

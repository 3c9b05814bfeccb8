/*
 * User-group settings for the tray icon and the scanner port.
 */
using cfg.core;
using MiveRix.WinForms.JALRIVO.SDK;

namespace wireless.configuration
{
	/// <summary>
	/// <----Additional------>
	/// </summary>
	[ConfigurationParameter(Scope = ScopeType.UserGroup)]
	public class Additional
	{
		public bool ShowIconInTray = false;
		public bool MinimizeToTray = false;
		public bool CloseToTray = false;
		public string ScannerCommPort = string.Empty;

		public Additional()
		{
			CommPorts myCommPorts = new CommPorts();
			// Stores the enum member name of the CommPorts default rather than a number; if that
			// value matches no eCommPort member, Enum.GetName returns null and the field becomes
			// null.
			this.ScannerCommPort = System.Enum.GetName(typeof(eCommPort), myCommPorts.DefaultCommPort);
		}
	}
}

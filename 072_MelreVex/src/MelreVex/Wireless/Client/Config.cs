using System;
using System.Configuration;
using System.IO;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.BUGReport;

namespace MelreVex.Wireless.Client
{
	/// <summary>
	/// The client's static configuration. The settings of the program's own .config file
	/// (appSettings) are read on each access; the store, terminal and user settings are the
	/// configuration parameters of the local ConfigurationEnvironment, read by their
	/// "Class.Field" names (wireless.configuration); the rest is process state the start and the
	/// login set.
	/// </summary>
	public sealed partial class Config
	{
		#region Fields
		private static readonly object so_lock = new object();

		private static readonly Pictograms _pictograms = new Pictograms();
		private static readonly LoginedUserInfo _loginedUserInfo = new LoginedUserInfo();
		private static UltraToolbarsManager _mainToolBarManager;
		private static int _toolBarLockCount;
		#endregion

		private Config()
		{
		}

		#region Process state
		/// <summary>
		/// Set by the BUG_ON start argument: every error is shown and the debug shortcuts apply.
		/// </summary>
		public static bool SHOW_ALL_BUG;

		/// <summary>
		/// The industrial version, set at start from Updater.cfg or the product version.
		/// </summary>
		public static string VersionRelease = string.Empty;

		/// <summary>
		/// The scheme of the first registered remoting channel, used to build the server URIs.
		/// </summary>
		public static string CHANEL_TYPE = string.Empty;

		/// <summary>
		/// The store the user logged on to.
		/// </summary>
		public static int LOGINED_STORE;

		/// <summary>
		/// The transport's login state.
		/// </summary>
		public static LoginState CurrentLoginState = LoginState.Logoff;

		/// <summary>
		/// The debug switch: true while the client runs with BUG_ON.
		/// </summary>
		public static bool IsBUGEnabled
		{
			get { return SHOW_ALL_BUG; }
		}

		public static Pictograms Pictograms
		{
			get { return _pictograms; }
		}

		/// <summary>
		/// The credentials of the last successful logon, kept for the lock screen.
		/// </summary>
		public static LoginedUserInfo LoginedUserInfo
		{
			get { return _loginedUserInfo; }
		}

		#endregion

		#region appSettings of the program's .config file
		/// <summary>
		/// appSettings "BUGReportEnabled"; the bug report is on unless the setting says false.
		/// </summary>
		public static bool BUGReportEnabled
		{
			get { return ReadAppSetting("BUGReportEnabled", true); }
		}

		/// <summary>
		/// File name of the event log under My Documents\ValnoLia (appSettings "EVENT_LOG").
		/// </summary>
		public static string EVENT_LOG
		{
			get { return ReadAppSetting("EVENT_LOG", "event.log"); }
		}

		/// <summary>
		/// File name of the debug log under My Documents\ValnoLia (appSettings "DEBUG_LOG").
		/// </summary>
		public static string DEBUG_LOG
		{
			get { return ReadAppSetting("DEBUG_LOG", "debug.log"); }
		}

		/// <summary>
		/// The printer the print dialog preselects, STANDART_PRINTER or POS_PRINTER; kept in
		/// appSettings "DEFAULT_PRINTER" so it survives a restart.
		/// </summary>
		public static string DEFAULT_PRINTER
		{
			get { return ReadAppSetting("DEFAULT_PRINTER", string.Empty); }
			set { WriteAppSetting("DEFAULT_PRINTER", value); }
		}

		/// <summary>
		/// The copy count of the print dialog, kept in appSettings "DEFAULT_NUMBER_OF_COPIES".
		/// </summary>
		public static int DEFAULT_NUMBER_OF_COPIES
		{
			get { return ReadAppSetting("DEFAULT_NUMBER_OF_COPIES", 1); }
			set { WriteAppSetting("DEFAULT_NUMBER_OF_COPIES", value.ToString()); }
		}
		#endregion

		#region Main toolbar
		/// <summary>
		/// The main form's toolbars manager, which LockToolBar and UnLockToolBar hold still.
		/// </summary>
		public static void SetMainToolBarManager(UltraToolbarsManager toolbarsManager)
		{
			lock (so_lock)
			{
				_mainToolBarManager = toolbarsManager;
				_toolBarLockCount = 0;
			}
		}

		/// <summary>
		/// Suspends the main toolbar's updates while many tools change; pair with UnLockToolBar.
		/// </summary>
		public static void LockToolBar()
		{
			lock (so_lock)
			{
				if (_mainToolBarManager == null)
					return;
				_toolBarLockCount++;
				_mainToolBarManager.BeginUpdate();
			}
		}

		public static void UnLockToolBar()
		{
			lock (so_lock)
			{
				if (_mainToolBarManager == null || _toolBarLockCount == 0)
					return;
				_toolBarLockCount--;
				_mainToolBarManager.EndUpdate();
			}
		}
		#endregion

		#region Logs
		/// <summary>
		/// Empties the bug report's log of this program (My Documents\ValnoLia\&lt;exe&gt;.log) at
		/// start, so it holds only the current run.
		/// </summary>
		public static void ClearWc_CoreExeLog()
		{
			try
			{
				string path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ValnoLia"),
					string.Format("{0}.log", AppDomain.CurrentDomain.FriendlyName));
				if (File.Exists(path))
					File.WriteAllText(path, string.Empty);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		/// <summary>
		/// Passes an exception to the bug report's processors and log writers.
		/// </summary>
		public static void LogException(Exception e)
		{
			if (e == null)
				return;
			SystemEventHandler.GetInstance().DoProcess(e);
		}
		#endregion

		#region appSettings helpers
		private static string ReadAppSetting(string key, string defaultValue)
		{
			string value = ConfigurationManager.AppSettings[key];
			return string.IsNullOrEmpty(value) ? defaultValue : value;
		}

		private static bool ReadAppSetting(string key, bool defaultValue)
		{
			bool value;
			return bool.TryParse(ConfigurationManager.AppSettings[key], out value) ? value : defaultValue;
		}

		private static int ReadAppSetting(string key, int defaultValue)
		{
			int value;
			return int.TryParse(ConfigurationManager.AppSettings[key], out value) ? value : defaultValue;
		}

		/// <summary>
		/// Writes the setting into the program's .config file and reloads the section.
		/// </summary>
		private static void WriteAppSetting(string key, string value)
		{
			lock (so_lock)
			{
				System.Configuration.Configuration exeConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
				if (exeConfig.AppSettings.Settings[key] == null)
					exeConfig.AppSettings.Settings.Add(key, value);
				else
					exeConfig.AppSettings.Settings[key].Value = value;
				exeConfig.Save(ConfigurationSaveMode.Modified);
				ConfigurationManager.RefreshSection("appSettings");
			}
		}
		#endregion
	}
}

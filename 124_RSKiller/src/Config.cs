using System;
using System.Configuration;

namespace RSKiller
{
	/// <summary>
	/// The replay settings, read from the application settings.
	/// </summary>
	public sealed class Config
	{
		private Config()
		{
		}

		/// <summary>
		/// The business service address ("scheme://host:port") that replaces the one in each
		/// recorded call's URI.
		/// </summary>
		public static string BusinessServiceURL
		{
			get
			{
				string value = ConfigurationManager.AppSettings["BusinessServiceURL"];
				if(value == null)
					throw new ConfigurationErrorsException("The BusinessServiceURL application setting is missing.");
				return value;
			}
		}

		/// <summary>
		/// True when the replayed calls go without a logon session; a missing setting means false.
		/// </summary>
		public static bool DisableLogon
		{
			get
			{
				string value = ConfigurationManager.AppSettings["DisableLogon"];
				return value != null && Convert.ToBoolean(value);
			}
		}
	}
}

using System;
using System.Configuration;
using cfg.core;
using wireless.exchange.Configuration;

namespace MelreVex.Wireless.Client
{
	/// <summary>
	/// The configuration parameters of the local ConfigurationEnvironment and the service
	/// endpoints.
	/// </summary>
	public sealed partial class Config
	{
		private static UriServices _uriData;

		/// <summary>
		/// The service endpoints and the server list, created (and the server list read from the
		/// .config file) on first access.
		/// </summary>
		public static UriServices UriData
		{
			get
			{
				lock (so_lock)
				{
					if (_uriData == null)
						_uriData = new UriServices();
					return _uriData;
				}
			}
		}

		#region Configuration parameters
		/// <summary>
		/// The local configuration environment (terminal, company and user contexts).
		/// </summary>
		public static ConfigurationEnvironment GetLocalEnvironment()
		{
			return ConfigurationEnvironment.Instance;
		}

		/// <summary>
		/// The value of the parameter named "Class.Field" in its scope's context, or its default
		/// while that context isn't loaded (no store before a logon); null for an unknown name.
		/// </summary>
		public static object GetConfigurationParameter(string name)
		{
			ConfigurationParameterType type = ConfigurationParameterManager.GetByName(name);
			object value = GetLocalEnvironment().GetConfigurationParameter(type);
			return value ?? (type != null ? type.DefaultValue : null);
		}

		/// <summary>
		/// The value of the parameter for one store: the store's own context when the environment
		/// has loaded it, otherwise the value that applies now.
		/// </summary>
		public static object GetConfigurationParameter(string name, int storeId)
		{
			ConfigurationParameterType type = ConfigurationParameterManager.GetByName(name);
			if (type != null && (type.Scope & ScopeType.Company) != 0)
			{
				ConfigurationContext storeContext = GetLocalEnvironment().CompanyContext.FindContext(storeId);
				if (storeContext != null)
					return storeContext.GetConfigurationParameterValue(name);
			}
			return GetLocalEnvironment().GetConfigurationParameter(type);
		}

		/// <summary>
		/// Called after the environment was saved and at logoff: the terminal settings are read
		/// again from the local file and the .config file's appSettings are read again.
		/// </summary>
		public static void reset_configuration_env()
		{
			lock (so_lock)
			{
				ConfigurationManager.RefreshSection("appSettings");
				GetLocalEnvironment().OnlyTerminal();
			}
		}

		/// <summary>
		/// Address of the primary server (Connection.HostIP).
		/// </summary>
		public static string PRIMARY_SERVER
		{
			get { return Convert.ToString(GetConfigurationParameter("Connection.HostIP")); }
		}

		/// <summary>
		/// Port of the server (Connection.HostPort).
		/// </summary>
		public static int PORT
		{
			get { return Convert.ToInt32(GetConfigurationParameter("Connection.HostPort")); }
		}

		/// <summary>
		/// The URL of the client's web services (Connection.ServiceUrl).
		/// </summary>
		public static string GetServiceUrl()
		{
			return Convert.ToString(GetConfigurationParameter("Connection.ServiceUrl"));
		}

		/// <summary>
		/// The company's identity sent as the logon's client key (Connection.CompanyIdentity).
		/// </summary>
		public static string ClientIdentity
		{
			get { return Convert.ToString(GetConfigurationParameter("Connection.CompanyIdentity")); }
		}

		/// <summary>
		/// The identity of the client on the OLR server: the company identity.
		/// </summary>
		public static string OlrIdentity
		{
			get { return ClientIdentity; }
		}

		/// <summary>
		/// The cash register number of this terminal (Connection.CashRegisterNumber).
		/// </summary>
		public static string CRRN
		{
			get { return Convert.ToString(GetConfigurationParameter("Connection.CashRegisterNumber")); }
		}

		/// <summary>
		/// The interface language (Connection.CurrentLanguage).
		/// </summary>
		public static string CURRENTLANGUAGE
		{
			get { return Convert.ToString(GetConfigurationParameter("Connection.CurrentLanguage")); }
		}

		/// <summary>
		/// The receipt printer (POSEquipmets.Printer), "None" when there is none.
		/// </summary>
		public static string ReceiptPrinter
		{
			get { return Convert.ToString(GetConfigurationParameter("POSEquipmets.Printer")); }
		}

		/// <summary>
		/// The cash drawer (POSEquipmets.CashDrawer), "None" when there is none.
		/// </summary>
		public static string CASHDRAWER
		{
			get { return Convert.ToString(GetConfigurationParameter("POSEquipmets.CashDrawer")); }
		}

		/// <summary>
		/// Whether the pin pad stays connected between transactions
		/// (Administration.PinPadKeepConnection).
		/// </summary>
		public static bool PinPadKeepConnection
		{
			get { return Convert.ToBoolean(GetConfigurationParameter("Administration.PinPadKeepConnection")); }
		}

		/// <summary>Text of the first receipt disclaimer.</summary>
		public static string RECEIPT_DISCLAIMER1
		{
			get { return Disclaimer("FirstReceiptDesclaminer", "CaptionText"); }
		}

		/// <summary>Receipts the first disclaimer goes on: Small Receipt, Full Receipt or Both.</summary>
		public static string RECEIPT_DISCLAIMER1RT
		{
			get { return Disclaimer("FirstReceiptDesclaminer", "WhenUsing"); }
		}

		/// <summary>When the first disclaimer is printed: Always or Activation Receipts Only.</summary>
		public static string RECEIPT_DISCLAIMER1PT
		{
			get { return Disclaimer("FirstReceiptDesclaminer", "WhereUsing"); }
		}

		/// <summary>Alignment of the first disclaimer (Center, Rigth, otherwise left).</summary>
		public static string RECEIPT_DISCLAIMER1ALIGN
		{
			get { return Disclaimer("FirstReceiptDesclaminer", "Align"); }
		}

		/// <summary>Text of the second receipt disclaimer.</summary>
		public static string RECEIPT_DISCLAIMER2
		{
			get { return Disclaimer("SecondReceiptDesclaminer", "CaptionText"); }
		}

		/// <summary>Receipts the second disclaimer goes on: Small Receipt, Full Receipt or Both.</summary>
		public static string RECEIPT_DISCLAIMER2RT
		{
			get { return Disclaimer("SecondReceiptDesclaminer", "WhenUsing"); }
		}

		/// <summary>When the second disclaimer is printed: Always or Activation Receipts Only.</summary>
		public static string RECEIPT_DISCLAIMER2PT
		{
			get { return Disclaimer("SecondReceiptDesclaminer", "WhereUsing"); }
		}

		/// <summary>Alignment of the second disclaimer (Center, Rigth, otherwise left).</summary>
		public static string RECEIPT_DISCLAIMER2ALIGN
		{
			get { return Disclaimer("SecondReceiptDesclaminer", "Align"); }
		}

		/// <summary>When the signature line is printed: Always or Activation Receipts Only.</summary>
		public static string RECEIPT_DISCLAIMER_SIGNATURE
		{
			get { return Disclaimer("IncludeSignature", "WhenUsing"); }
		}

		/// <summary>Alignment of the financing disclaimer (Center, Rigth, otherwise left).</summary>
		public static string RECEIPT_DISCLAIMER_FINANCING_ALIGN
		{
			get { return Disclaimer("FinancingReceiptDesclaminer", "Align"); }
		}

		/// <summary>
		/// A field of one of the store's receipt disclaimers (ReceiptPrinterDB); empty when the
		/// parameter is not defined.
		/// </summary>
		private static string Disclaimer(string slot, string field)
		{
			return Convert.ToString(GetConfigurationParameter(string.Format("ReceiptPrinterDB.{0}.{1}", slot, field)));
		}
		#endregion
	}
}

/*
 * Collects the permission signatures for cash register actions and builds SimpleSecurityManager
 * instances for exactly that set, either for the current application client or for a named user.
 * It also reads the configuration flag that says whether user confirmation is enabled, and falls
 * back to false whenever that flag cannot be read as a bool.
 */
using System.Diagnostics;

using MelreVex.Wireless.Client;

namespace MelreVex.Wireless.Business2.Permissions
{
	public class CashRegisterSecurityManagerHelper
	{
		public const string signatureTender = "M010A002S001F001";
		public const string signatureReturnButton = "M010A002S001F005";
		public const string signatureAcceptPayment = "M010A002S001F007";
		public const string signatureIssueRefund = "M010A002S001F008";
		public const string signatureOpenCloseCashRegister = "M010A002S001F002";
		public const string signatureDropCash = "M010A002S001F003";
		public const string signaturePickUpCash = "M010A002S027";
		public const string signatureChangeCreditCardProvider = "M010A002S001F004";
		public const string signatureManualMonerisTransaction = "M010A002S001F015";

		/// <summary>
		/// Configuration key read by IsUserCongfirmationRequered.
		/// </summary>
		public const string ConfigurationParameter_ConfirmationRequered = "CashRegister.IsUserConfirmationEnabled";

		/// <summary>
		/// The one signature list passed to both factory methods; a signature left out here is
		/// never loaded, so IsActionAllowed answers Denied for it.
		/// </summary>
		private  static readonly string[] CashRegisterSignatures = new string[]
			{
				signatureAcceptPayment,
				signatureDropCash,
				signaturePickUpCash,
				signatureIssueRefund,
				signatureOpenCloseCashRegister,
				signatureReturnButton,
				signatureTender,
				signatureChangeCreditCardProvider,
				signatureManualMonerisTransaction
			};

		/// <summary>
		/// Private constructor: the class only offers static members.
		/// </summary>
		private CashRegisterSecurityManagerHelper()
		{
		}

		/// <summary>
		/// Asks the security service for the named user's permission on each cash register
		/// signature.
		/// </summary>
		public static SimpleSecurityManager CreateCashRegisterSecurityManager(string userName)
		{
			return SimpleSecurityManager.CreateSecurityManager(userName, CashRegisterSignatures);
		}

		/// <summary>
		/// Takes each signature's permission from the current application client instead of a named
		/// user.
		/// </summary>
		public static SimpleSecurityManager CreateCashRegisterSecurityManager()
		{
			return SimpleSecurityManager.CreateSecurityManager(CashRegisterSignatures);
		}

		/// <summary>
		/// Indicates whether user confirmation is required.
		/// </summary>
		/// <value>True if user confirmation is required, false otherwise</value>
		public static bool IsUserCongfirmationRequered
		{
			get
			{
				bool retVal = false;
		
				
				// The initial false is replaced by the configuration value, or stays false if that
				// call throws.
				object obj = false;
				try
				{
					obj = Config.GetConfigurationParameter(ConfigurationParameter_ConfirmationRequered);

					// Only a boxed bool is accepted; a string such as "true" or a null value
					// leaves the result false.
					if ((obj != null) && (obj is bool))
					{
						retVal = (bool)obj;
					}
				}
				catch (System.Exception ex)
				{
					// Any exception is traced and swallowed, so the property reads false instead
					// of failing.
					Trace.Write(ex);
				}
				return retVal;
			}
		}
	}
}

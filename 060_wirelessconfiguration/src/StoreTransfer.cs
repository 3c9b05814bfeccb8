/*
 * Machine-scoped store transfer settings, with string choices for receiving products that are not
 * on the transfer or not in the parent order, and switches for barcodes, quantity scanning and
 * sub-dealers.
 */
using cfg.core;

namespace wireless.configuration
{
	[ConfigurationParameter(Scope = ScopeType.Machine)]
	public class StoreTransfer
	{
		/// <summary>
		/// Value strings for ReceiveNotTransfering, each paired with a _TEXT wording.
		/// </summary>
		public class ReceiveProductDefines
		{
			public const string AllowProcess = "Allow";
			public const string DenyProcess = "Disallow";
			public const string AllowAndMessage = "Allow and warning";
			public const string AllowProcess_TEXT = "Allow to transfer in products that are not on original transfer out";
			public const string DenyProcess_TEXT = "Disallow to transfer in products that are not on the original transfer out";
			public const string AllowAndMessage_TEXT = "Warn and allow transfer in products that are not on original transfer out";
		}

		public class POReceiveProductDefines
		{
			public const string AllowProcess = "Allow";
			public const string DenyProcess = "Disallow";
			/// <summary>
			/// This warn value differs from the one in ReceiveProductDefines ("Warn and allow"
			/// versus "Allow and warning"), so values from the two classes cannot be swapped.
			/// </summary>
			public const string AllowAndMessage = "Warn and allow";
		}

		public bool ShowBarcodes = false;
		public bool ShowBarcodesShipping = false;
		/// <summary>
		/// Starts at the disallow choice.
		/// </summary>
		public string ReceiveNotTransfering = ReceiveProductDefines.DenyProcess;
		/// <summary>
		/// Starts at the allow choice.
		/// </summary>
		public string POReceiveNotInParent = POReceiveProductDefines.AllowProcess;
		public bool ScanEnterQty = true;
		public bool SubDealerEnabled = true;
	}
}
